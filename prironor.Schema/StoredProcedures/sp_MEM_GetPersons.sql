DROP PROCEDURE IF EXISTS `sp_MEM_GetPersons`;
CREATE PROCEDURE `sp_MEM_GetPersons`(IN `pvMember_Id` INT)
BEGIN
  -- The member's persons; the full name is built and the gender and relationship names are read
  -- from their lists.
  SELECT p.`id`, TRIM(CONCAT_WS(' ', NULLIF(p.`name_prefix`, ''), NULLIF(p.`fname`, ''), NULLIF(p.`mi`, ''), NULLIF(p.`lname`, ''), NULLIF(p.`name_suffix`, ''))) AS `full_name`,
         IFNULL(g.`gender_name`, p.`gender_name`) AS `gender_name`, p.`dob`, IFNULL(t.`relationship_type_name`, p.`relationship_type_name`) AS `relationship_type_name`,
         p.`ice_contact`, p.`ice_phone`, p.`work_phone`, p.`email`, p.`lname`, p.`fname`, p.`name_suffix`, p.`member_id`, p.`name_prefix`, p.`mi`, p.`comments`,
         p.`search_ind`, p.`display_id`, p.`photo`, p.`person_photo_id`, p.`rel_type_id`, p.`gender_id`
    FROM `persons` p
    LEFT JOIN `lst_gender` g ON g.`id` = p.`gender_id`
    LEFT JOIN `lst_association_type` t ON t.`id` = p.`rel_type_id`
   WHERE (`pvMember_Id` IS NULL OR p.`member_id` = `pvMember_Id`);
END;
