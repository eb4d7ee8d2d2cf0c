DROP PROCEDURE IF EXISTS `sp_LST_GetDocumentFieldList`;
CREATE PROCEDURE `sp_LST_GetDocumentFieldList`(IN `pvWorkspace_Type_Id` INT, IN `pvDocument_Field_Type` INT)
BEGIN
  -- The merge fields of a workspace's documents and e-mail (DocumentFieldTypeEnum: document,
  -- e-mail, inserted, public alike): the catalogue columns marked for e-mail and documents in the
  -- areas of the workspace's own records, each embedded under its column name. A group's members
  -- (GroupMember 150) are e-mailed as members.
  DECLARE vWs INT DEFAULT IFNULL(pvWorkspace_Type_Id, 0);
  DECLARE vListWs INT;
  SET vListWs = CASE WHEN vWs IN (1, 102, 104, 150) THEN 1 WHEN vWs IN (2, 103, 105) THEN 2 WHEN vWs IN (3, 106) THEN 3 ELSE vWs END;
  SELECT c.`id` AS `column_id`, c.`ColumnDisplayName` AS `display_name`, c.`cname` AS `column_name`
    FROM `vw_column_catalogue` c
    JOIN `sys_column_areas` a ON a.`id` = c.`area_id`
   WHERE c.`email_ind` = 'Y'
     AND (vListWs = 0 OR SUBSTRING_INDEX(a.`workspace_list`, ',', 1) = vListWs)
   ORDER BY c.`ColumnDisplayName`;
END;
