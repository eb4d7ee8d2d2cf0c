DROP PROCEDURE IF EXISTS `sp_ACT_GetFrontDeskUnattendedSearchResult`;
CREATE PROCEDURE `sp_ACT_GetFrontDeskUnattendedSearchResult`(IN `pvActivityId` VARCHAR(4000), IN `pvDisplayId` VARCHAR(25), IN `pvToday` VARCHAR(4000))
BEGIN
  SELECT `member_id`, `person_id`, `member_ind`, `full_name`, `company_name`, `address_info`, `status_id`, `photo`, `photo_id`, `comments`, `block_if_expired_ind`, `display_id`, `status_name`, `joindate`, `expiredate`, `age`, `email`, `hmphone`, `open_checkin_count`, `multiple_checkin_warning_ind`
    FROM `act_front_desk_unattended_search_result`
   WHERE (`pvDisplayId` IS NULL OR `display_id` = `pvDisplayId`);
END;
