DROP PROCEDURE IF EXISTS `sp_SYS_ProcessMergeView`;
CREATE PROCEDURE `sp_SYS_ProcessMergeView`(IN `pvMergeViewId` INT, IN `pvShortDateFormat` VARCHAR(50), IN `pvCurrentUserId` INT)
BEGIN
  -- One row per merge source record: its name, e-mail address and member columns.
  SELECT s.record_id, s.record_name, s.email_address, m.display_id, m.fname, m.mi, m.lname, m.company_name, m.title,
         DATE_FORMAT(m.joindate, '%Y-%m-%d') AS joindate, DATE_FORMAT(m.expiredate, '%Y-%m-%d') AS expiredate
    FROM sys_merge_source s LEFT JOIN members m ON m.id = s.record_id
   WHERE s.merge_view_id = pvMergeViewId
   ORDER BY s.id;
END;
