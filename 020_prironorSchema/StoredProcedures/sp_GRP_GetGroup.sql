DROP PROCEDURE IF EXISTS `sp_GRP_GetGroup`;
CREATE PROCEDURE `sp_GRP_GetGroup`(IN `pvGroup_Id` INT)
BEGIN
  SELECT `id`, `clubname`, `group_type_id`, `auto_relate_ind`, `default_ind`, `mailings_ind`, `othphcd1`, `othphcd2`, `yearly_dues`, `updated_date`, `updated_by_id`, `updated_by_name`, `contactname`, `club_email`, `club_website`, `othphone1`, `othphone2`, `established_date`, `comments`
    FROM `clubs`
   WHERE (`pvGroup_Id` IS NULL OR `id` = `pvGroup_Id`);
END;
