DROP PROCEDURE IF EXISTS `sp_MEM_GetMemberForImport`;
CREATE PROCEDURE `sp_MEM_GetMemberForImport`(IN `pvDisplay_Id` VARCHAR(255))
BEGIN
  SELECT `id`, `display_id`, `name_prefix`, `fname`, `mi`, `lname`, `name_suffix`, `alt_name`, `company_name`, `title`, `fullname`, `email`, `website`, `wkphone`, `wkext`, `wkphcd`, `othphone`, `othphcd`, `status_id`, `joindate`, `expiredate`, `birthdate`, `anniversary`, `reference_id`, `occupation_id`, `gender_id`, `mailings_ind`, `head_of_household_ind`, `reports_ind`, `flag`, `comments`, `updated_date`, `updated_by_id`
    FROM `members`
   WHERE (`pvDisplay_Id` IS NULL OR `display_id` = `pvDisplay_Id`);
END;
