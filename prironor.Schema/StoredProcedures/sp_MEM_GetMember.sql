DROP PROCEDURE IF EXISTS `sp_MEM_GetMember`;
CREATE PROCEDURE `sp_MEM_GetMember`(IN `pvMember_Id` INT)
BEGIN
  -- The member's photo kept in the database is its mem_photo row (btype 1, MemberPhoto).
  SELECT x.`id`, x.`display_id`, x.`name_prefix`, x.`fname`, x.`mi`, x.`lname`, x.`name_suffix`, x.`alt_name`, x.`company_name`, x.`title`, x.`email`, x.`website`, x.`wkphone`, x.`wkext`, x.`wkphcd`, x.`othphone`, x.`othphcd`, x.`status_id`, x.`joindate`, x.`expiredate`, x.`reference_id`, x.`occupation_id`, x.`gender_id`, x.`mailings_ind`, x.`head_of_household_ind`, x.`reports_ind`, x.`flag`, x.`comments`, x.`photo`, (SELECT MAX(p.`id`) FROM `mem_photo` p WHERE p.`record_id` = x.`id` AND p.`btype_id` = 1) AS `member_photo_id`, x.`updated_by_id`, IFNULL(u.`username`, x.`updated_by_name`) AS `updated_by_name`, x.`birthdate`, x.`anniversary`, x.`updated_date`
    FROM `members` x
    LEFT JOIN `user_sec` u ON u.`id` = x.`updated_by_id`
   WHERE (`pvMember_Id` IS NULL OR x.`id` = `pvMember_Id`);
END;
