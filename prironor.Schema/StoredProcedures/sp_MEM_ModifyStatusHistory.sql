DROP PROCEDURE IF EXISTS `sp_MEM_ModifyStatusHistory`;
CREATE PROCEDURE `sp_MEM_ModifyStatusHistory`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvmember_id` INT, IN `pvstatus_id` INT, IN `pvfrom_date` DATETIME, IN `pvto_date` DATETIME, IN `pvupdated_by_id` INT, IN `pvupdated_date` DATETIME)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `mem_status_history` (`member_id`, `status_id`, `from_date`, `to_date`, `updated_by_id`, `updated_date`) VALUES (`pvmember_id`, `pvstatus_id`, `pvfrom_date`, `pvto_date`, `pvupdated_by_id`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `mem_status_history` (`id`, `member_id`, `status_id`, `from_date`, `to_date`, `updated_by_id`, `updated_date`) VALUES (`pvid`, `pvmember_id`, `pvstatus_id`, `pvfrom_date`, `pvto_date`, `pvupdated_by_id`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `member_id` = VALUES(`member_id`), `status_id` = VALUES(`status_id`), `from_date` = VALUES(`from_date`), `to_date` = VALUES(`to_date`), `updated_by_id` = VALUES(`updated_by_id`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `mem_status_history` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
