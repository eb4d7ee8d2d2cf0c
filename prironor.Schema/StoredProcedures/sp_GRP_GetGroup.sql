DROP PROCEDURE IF EXISTS `sp_GRP_GetGroup`;
CREATE PROCEDURE `sp_GRP_GetGroup`(IN `pvGroup_Id` INT)
BEGIN
  SELECT x.`id`, x.`clubname`, x.`group_type_id`, x.`auto_relate_ind`, x.`default_ind`, x.`mailings_ind`, x.`othphcd1`, x.`othphcd2`, x.`yearly_dues`, x.`updated_date`, x.`updated_by_id`, IFNULL(u.`username`, x.`updated_by_name`) AS `updated_by_name`, x.`contactname`, x.`club_email`, x.`club_website`, x.`othphone1`, x.`othphone2`, x.`established_date`, x.`comments`
    FROM `clubs` x
    LEFT JOIN `user_sec` u ON u.`id` = x.`updated_by_id`
   WHERE (`pvGroup_Id` IS NULL OR x.`id` = `pvGroup_Id`);
END;
