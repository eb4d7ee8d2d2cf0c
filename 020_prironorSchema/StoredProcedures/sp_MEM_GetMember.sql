DROP PROCEDURE IF EXISTS `sp_MEM_GetMember`;
CREATE PROCEDURE `sp_MEM_GetMember`(IN `pvMember_Id` INT)
BEGIN
  SELECT `id`, `display_id`, `name_prefix`, `fname`, `mi`, `lname`, `name_suffix`, `alt_name`, `company_name`, `title`, `email`, `website`, `wkphone`, `wkext`, `wkphcd`, `othphone`, `othphcd`, `status_id`, `joindate`, `expiredate`, `reference_id`, `occupation_id`, `gender_id`, `mailings_ind`, `head_of_household_ind`, `reports_ind`, `flag`, `comments`, `photo`, `member_photo_id`, `updated_by_id`, `updated_by_name`, `birthdate`, `anniversary`, `updated_date`
    FROM `members`
   WHERE (`pvMember_Id` IS NULL OR `id` = `pvMember_Id`);
END;
