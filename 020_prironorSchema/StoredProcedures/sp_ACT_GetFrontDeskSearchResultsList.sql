DROP PROCEDURE IF EXISTS `sp_ACT_GetFrontDeskSearchResultsList`;
CREATE PROCEDURE `sp_ACT_GetFrontDeskSearchResultsList`(IN `pvDisplayId` VARCHAR(25), IN `pvLastName` VARCHAR(4000), IN `pvFirstName` VARCHAR(4000), IN `pvCompanyName` VARCHAR(75), IN `pvHomePhone` VARCHAR(4000), IN `pvEmail` VARCHAR(250), IN `pvCustomKeyValue1` VARCHAR(4000), IN `pvCustomKeyValue2` VARCHAR(4000), IN `pvSpecificMemberId` VARCHAR(4000))
BEGIN
  SELECT `member_id`, `person_id`, `member_ind`, `full_name`, `company_name`, `address_info`, `status_id`, `photo`, `photo_id`, `comments`, `block_if_expired_ind`, `display_id`, `status_name`, `joindate`, `expiredate`, `age`, `email`, `hmphone`
    FROM `act_front_desk_search_results_list`
   WHERE (`pvDisplayId` IS NULL OR `display_id` = `pvDisplayId`)
     AND (`pvCompanyName` IS NULL OR `company_name` = `pvCompanyName`)
     AND (`pvEmail` IS NULL OR `email` = `pvEmail`);
END;
