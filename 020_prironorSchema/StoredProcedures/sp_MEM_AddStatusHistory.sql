DROP PROCEDURE IF EXISTS `sp_MEM_AddStatusHistory`;
CREATE PROCEDURE `sp_MEM_AddStatusHistory`(IN `pvMember_Id` INT, IN `pvStatus_Id` INT, IN `pvFrom_Date` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  -- Called by the routines that change a member's status: ends the member's open status history
  -- row and opens one for the new status.
  UPDATE `mem_status_history` SET `to_date` = IFNULL(`pvFrom_Date`, CURDATE()), `updated_date` = NOW(), `updated_by_id` = `pvCurrentUserId`
   WHERE `member_id` = `pvMember_Id` AND `to_date` IS NULL;
  INSERT INTO `mem_status_history` (`member_id`, `status_id`, `from_date`, `updated_by_id`, `updated_date`)
  VALUES (`pvMember_Id`, `pvStatus_Id`, IFNULL(`pvFrom_Date`, CURDATE()), `pvCurrentUserId`, NOW());
END;
