DROP PROCEDURE IF EXISTS `sp_MEM_AddStatusHistory`;
CREATE PROCEDURE `sp_MEM_AddStatusHistory`(IN `pvMember_Id` INT, IN `pvStatus_Id` INT, IN `pvFrom_Date` DATETIME, IN `pvCurrentUserId` INT)
BEGIN
  -- Called by the routines that change a member's status: ends the member's open status history
  -- row and opens one for the new status. The status left makes its End Date postings and the
  -- status entered its Start Date postings (lst_status_auto_post types 3 and 2), on the change's date.
  INSERT INTO `postings` (`posting_type_id`, `date_posted`, `date_recognized`, `amount`, `comments`, `gen_receipt_ind`, `updated_date`, `member_id`, `status_id`)
  SELECT a.`posting_type_id`, IFNULL(`pvFrom_Date`, NOW()), DATE(IFNULL(`pvFrom_Date`, NOW())), fn_GetSignedPostingAmount(IFNULL(a.`amount`, 0), a.`posting_type_id`, `pvCurrentUserId`), a.`comments`, t.`gen_receipt_ind`, NOW(), `pvMember_Id`, a.`status_id`
    FROM `lst_status_auto_post` a
    JOIN `posting_type` t ON t.`id` = a.`posting_type_id`
   WHERE (a.`autopost_type_id` = 3 AND a.`status_id` IN (SELECT `status_id` FROM `mem_status_history` WHERE `member_id` = `pvMember_Id` AND `to_date` IS NULL))
      OR (a.`autopost_type_id` = 2 AND a.`status_id` = `pvStatus_Id`);
  UPDATE `mem_status_history` SET `to_date` = IFNULL(`pvFrom_Date`, CURDATE()), `updated_date` = NOW(), `updated_by_id` = `pvCurrentUserId`
   WHERE `member_id` = `pvMember_Id` AND `to_date` IS NULL;
  INSERT INTO `mem_status_history` (`member_id`, `status_id`, `from_date`, `updated_by_id`, `updated_date`)
  VALUES (`pvMember_Id`, `pvStatus_Id`, IFNULL(`pvFrom_Date`, CURDATE()), `pvCurrentUserId`, NOW());
END;
