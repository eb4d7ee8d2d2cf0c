DROP PROCEDURE IF EXISTS `sp_MEM_GetPersons`;
CREATE PROCEDURE `sp_MEM_GetPersons`(IN `pvMember_Id` INT)
BEGIN
  SELECT `id`, `full_name`, `gender_name`, `dob`, `relationship_type_name`, `ice_contact`, `ice_phone`, `work_phone`, `email`, `lname`, `fname`, `name_suffix`, `member_id`, `name_prefix`, `mi`, `comments`, `search_ind`, `display_id`, `photo`, `person_photo_id`, `rel_type_id`, `gender_id`
    FROM `persons`
   WHERE (`pvMember_Id` IS NULL OR `member_id` = `pvMember_Id`);
END;
