DROP PROCEDURE IF EXISTS `sp_MEM_BulkUpdate`;
CREATE PROCEDURE `sp_MEM_BulkUpdate`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvupdate_target_id` INT, IN `pvmember_id_list` VARCHAR(255), IN `pvaddress_type_id` INT, IN `pvcolumn_name` VARCHAR(255), IN `pvcolumn_value` TEXT, IN `pvclear_ind` CHAR(1), IN `pvappend_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  IF pvAction = 1 THEN
    INSERT INTO `mem_bulk_update` (`update_target_id`, `member_id_list`, `address_type_id`, `column_name`, `column_value`, `clear_ind`, `append_ind`) VALUES (`pvupdate_target_id`, `pvmember_id_list`, `pvaddress_type_id`, `pvcolumn_name`, `pvcolumn_value`, `pvclear_ind`, `pvappend_ind`);
    SET vId = LAST_INSERT_ID();
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
