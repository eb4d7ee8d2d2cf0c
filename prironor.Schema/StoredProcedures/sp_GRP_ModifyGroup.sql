DROP PROCEDURE IF EXISTS `sp_GRP_ModifyGroup`;
CREATE PROCEDURE `sp_GRP_ModifyGroup`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvclubname` VARCHAR(255), IN `pvgroup_type_id` INT, IN `pvauto_relate_ind` CHAR(1), IN `pvdefault_ind` CHAR(1), IN `pvmailings_ind` CHAR(1), IN `pvothphcd1` INT, IN `pvothphcd2` INT, IN `pvyearly_dues` DECIMAL(14,4), IN `pvupdated_date` DATETIME, IN `pvupdated_by_id` INT, IN `pvcontactname` VARCHAR(255), IN `pvclub_email` VARCHAR(255), IN `pvclub_website` VARCHAR(255), IN `pvothphone1` VARCHAR(255), IN `pvothphone2` VARCHAR(255), IN `pvestablished_date` DATETIME, IN `pvcomments` TEXT)
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `clubs` (`clubname`, `group_type_id`, `auto_relate_ind`, `default_ind`, `mailings_ind`, `othphcd1`, `othphcd2`, `yearly_dues`, `updated_date`, `updated_by_id`, `contactname`, `club_email`, `club_website`, `othphone1`, `othphone2`, `established_date`, `comments`) VALUES (`pvclubname`, `pvgroup_type_id`, `pvauto_relate_ind`, `pvdefault_ind`, `pvmailings_ind`, `pvothphcd1`, `pvothphcd2`, `pvyearly_dues`, `pvupdated_date`, `pvupdated_by_id`, `pvcontactname`, `pvclub_email`, `pvclub_website`, `pvothphone1`, `pvothphone2`, `pvestablished_date`, `pvcomments`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `clubs` (`id`, `clubname`, `group_type_id`, `auto_relate_ind`, `default_ind`, `mailings_ind`, `othphcd1`, `othphcd2`, `yearly_dues`, `updated_date`, `updated_by_id`, `contactname`, `club_email`, `club_website`, `othphone1`, `othphone2`, `established_date`, `comments`) VALUES (`pvid`, `pvclubname`, `pvgroup_type_id`, `pvauto_relate_ind`, `pvdefault_ind`, `pvmailings_ind`, `pvothphcd1`, `pvothphcd2`, `pvyearly_dues`, `pvupdated_date`, `pvupdated_by_id`, `pvcontactname`, `pvclub_email`, `pvclub_website`, `pvothphone1`, `pvothphone2`, `pvestablished_date`, `pvcomments`)
      ON DUPLICATE KEY UPDATE `clubname` = VALUES(`clubname`), `group_type_id` = VALUES(`group_type_id`), `auto_relate_ind` = VALUES(`auto_relate_ind`), `default_ind` = VALUES(`default_ind`), `mailings_ind` = VALUES(`mailings_ind`), `othphcd1` = VALUES(`othphcd1`), `othphcd2` = VALUES(`othphcd2`), `yearly_dues` = VALUES(`yearly_dues`), `updated_date` = VALUES(`updated_date`), `updated_by_id` = VALUES(`updated_by_id`), `contactname` = VALUES(`contactname`), `club_email` = VALUES(`club_email`), `club_website` = VALUES(`club_website`), `othphone1` = VALUES(`othphone1`), `othphone2` = VALUES(`othphone2`), `established_date` = VALUES(`established_date`), `comments` = VALUES(`comments`);
  ELSEIF pvAction = 3 THEN
    -- The group's own rows go with it, as a deleted member's do.
    DELETE FROM `mem_club_rel` WHERE `club_id` = `pvid`;
    DELETE FROM `postings` WHERE `group_id` = `pvid`;
    DELETE FROM `grp_item_usage` WHERE `assigned_group_id` = `pvid`;
    DELETE FROM `sys_address` WHERE `record_id` = `pvid` AND `workspace_type_id` = 2;
    DELETE FROM `sys_custom_field_data` WHERE `record_id` = `pvid` AND `workspace_type_id` = 2;
    DELETE FROM `sys_associated_file` WHERE `record_id` = `pvid` AND `workspace_type_id` = 2;
    DELETE FROM `todo` WHERE `record_id` = `pvid` AND `record_type` = 2;
    DELETE FROM `clubs` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
