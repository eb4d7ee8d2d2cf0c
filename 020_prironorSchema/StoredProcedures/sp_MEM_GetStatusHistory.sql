DROP PROCEDURE IF EXISTS `sp_MEM_GetStatusHistory`;
CREATE PROCEDURE `sp_MEM_GetStatusHistory`(IN `pvMember_Id` INT)
BEGIN
  SELECT `id`, `member_id`, `status_id`, `status_name`, `from_date`, `to_date`, `updated_by_id`, `updated_by_name`, `updated_date`
    FROM `mem_status_history`
   WHERE (`pvMember_Id` IS NULL OR `member_id` = `pvMember_Id`);
END;
