DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailAddressTargets`;
CREATE PROCEDURE `sp_SYS_GetEmailAddressTargets`(IN `pvEmail_Address` VARCHAR(4000), IN `pvAddress_Scope` INT)
BEGIN
  -- Every record whose e-mail field holds the address (alone or among others separated by commas,
  -- semicolons, colons or spaces; any case): members (workspace 1), groups (2) and the members'
  -- persons (151, WorkspaceTypeEnum.Persons). pvAddress_Scope 1 or 2 looks only at that
  -- workspace, 3 at all of them.
  DECLARE vAddress VARCHAR(255) DEFAULT LOWER(TRIM(`pvEmail_Address`));
  SELECT `id`, `workspace_type_id`, `email`, `removed_address`, NULL AS `new_email`, 'N' AS `move_to_comments_ind`, NULL AS `comment_text`
    FROM (SELECT m.`id`, 1 AS `workspace_type_id`, m.`email`, TRIM(`pvEmail_Address`) AS `removed_address` FROM `members` m
           WHERE IFNULL(`pvAddress_Scope`, 3) IN (1, 3)
             AND FIND_IN_SET(vAddress, REPLACE(REPLACE(REPLACE(REPLACE(LOWER(m.`email`), ' ', ','), ';', ','), ':', ','), '\t', ',')) > 0
          UNION ALL
          SELECT c.`id`, 2, c.`club_email`, TRIM(`pvEmail_Address`) FROM `clubs` c
           WHERE IFNULL(`pvAddress_Scope`, 3) IN (2, 3)
             AND FIND_IN_SET(vAddress, REPLACE(REPLACE(REPLACE(REPLACE(LOWER(c.`club_email`), ' ', ','), ';', ','), ':', ','), '\t', ',')) > 0
          UNION ALL
          SELECT p.`id`, 151, p.`email`, TRIM(`pvEmail_Address`) FROM `persons` p
           WHERE IFNULL(`pvAddress_Scope`, 3) IN (1, 3)
             AND FIND_IN_SET(vAddress, REPLACE(REPLACE(REPLACE(REPLACE(LOWER(p.`email`), ' ', ','), ';', ','), ':', ','), '\t', ',')) > 0) t
   WHERE vAddress <> ''
   ORDER BY `workspace_type_id`, `id`;
END;
