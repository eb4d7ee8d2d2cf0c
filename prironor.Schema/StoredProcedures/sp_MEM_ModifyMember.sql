DROP PROCEDURE IF EXISTS `sp_MEM_ModifyMember`;
CREATE PROCEDURE `sp_MEM_ModifyMember`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvdisplay_id` VARCHAR(255), IN `pvname_prefix` VARCHAR(255), IN `pvfname` VARCHAR(255), IN `pvmi` VARCHAR(255), IN `pvlname` VARCHAR(255), IN `pvname_suffix` VARCHAR(255), IN `pvalt_name` VARCHAR(255), IN `pvcompany_name` VARCHAR(255), IN `pvtitle` VARCHAR(255), IN `pvemail` VARCHAR(255), IN `pvwebsite` VARCHAR(255), IN `pvwkphone` VARCHAR(255), IN `pvwkext` VARCHAR(255), IN `pvwkphcd` INT, IN `pvothphone` VARCHAR(255), IN `pvothphcd` INT, IN `pvstatus_id` INT, IN `pvjoindate` DATETIME, IN `pvexpiredate` DATETIME, IN `pvreference_id` INT, IN `pvoccupation_id` INT, IN `pvgender_id` INT, IN `pvmailings_ind` CHAR(1), IN `pvhead_of_household_ind` CHAR(1), IN `pvreports_ind` CHAR(1), IN `pvflag` CHAR(1), IN `pvcomments` TEXT, IN `pvupdated_by_id` INT, IN `pvbirthdate` DATETIME, IN `pvanniversary` DATETIME, IN `pvupdated_date` DATETIME)
BEGIN
  -- Saves the member, keeps fullname in the system's name format, and adds a status history
  -- row when a new member gets a status or a member's status changes; a new member also gets the
  -- postings its status makes on a new record's save (lst_status_auto_post type 4).
  DECLARE vId INT DEFAULT NULL;
  DECLARE vOldStatus INT DEFAULT (SELECT `status_id` FROM `members` WHERE `id` = `pvid`);
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `members` (`display_id`, `name_prefix`, `fname`, `mi`, `lname`, `name_suffix`, `alt_name`, `company_name`, `title`, `email`, `website`, `wkphone`, `wkext`, `wkphcd`, `othphone`, `othphcd`, `status_id`, `joindate`, `expiredate`, `reference_id`, `occupation_id`, `gender_id`, `mailings_ind`, `head_of_household_ind`, `reports_ind`, `flag`, `comments`, `updated_by_id`, `birthdate`, `anniversary`, `updated_date`) VALUES (`pvdisplay_id`, `pvname_prefix`, `pvfname`, `pvmi`, `pvlname`, `pvname_suffix`, `pvalt_name`, `pvcompany_name`, `pvtitle`, `pvemail`, `pvwebsite`, `pvwkphone`, `pvwkext`, `pvwkphcd`, `pvothphone`, `pvothphcd`, `pvstatus_id`, `pvjoindate`, `pvexpiredate`, `pvreference_id`, `pvoccupation_id`, `pvgender_id`, `pvmailings_ind`, `pvhead_of_household_ind`, `pvreports_ind`, `pvflag`, `pvcomments`, `pvupdated_by_id`, `pvbirthdate`, `pvanniversary`, `pvupdated_date`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `members` (`id`, `display_id`, `name_prefix`, `fname`, `mi`, `lname`, `name_suffix`, `alt_name`, `company_name`, `title`, `email`, `website`, `wkphone`, `wkext`, `wkphcd`, `othphone`, `othphcd`, `status_id`, `joindate`, `expiredate`, `reference_id`, `occupation_id`, `gender_id`, `mailings_ind`, `head_of_household_ind`, `reports_ind`, `flag`, `comments`, `updated_by_id`, `birthdate`, `anniversary`, `updated_date`) VALUES (`pvid`, `pvdisplay_id`, `pvname_prefix`, `pvfname`, `pvmi`, `pvlname`, `pvname_suffix`, `pvalt_name`, `pvcompany_name`, `pvtitle`, `pvemail`, `pvwebsite`, `pvwkphone`, `pvwkext`, `pvwkphcd`, `pvothphone`, `pvothphcd`, `pvstatus_id`, `pvjoindate`, `pvexpiredate`, `pvreference_id`, `pvoccupation_id`, `pvgender_id`, `pvmailings_ind`, `pvhead_of_household_ind`, `pvreports_ind`, `pvflag`, `pvcomments`, `pvupdated_by_id`, `pvbirthdate`, `pvanniversary`, `pvupdated_date`)
      ON DUPLICATE KEY UPDATE `display_id` = VALUES(`display_id`), `name_prefix` = VALUES(`name_prefix`), `fname` = VALUES(`fname`), `mi` = VALUES(`mi`), `lname` = VALUES(`lname`), `name_suffix` = VALUES(`name_suffix`), `alt_name` = VALUES(`alt_name`), `company_name` = VALUES(`company_name`), `title` = VALUES(`title`), `email` = VALUES(`email`), `website` = VALUES(`website`), `wkphone` = VALUES(`wkphone`), `wkext` = VALUES(`wkext`), `wkphcd` = VALUES(`wkphcd`), `othphone` = VALUES(`othphone`), `othphcd` = VALUES(`othphcd`), `status_id` = VALUES(`status_id`), `joindate` = VALUES(`joindate`), `expiredate` = VALUES(`expiredate`), `reference_id` = VALUES(`reference_id`), `occupation_id` = VALUES(`occupation_id`), `gender_id` = VALUES(`gender_id`), `mailings_ind` = VALUES(`mailings_ind`), `head_of_household_ind` = VALUES(`head_of_household_ind`), `reports_ind` = VALUES(`reports_ind`), `flag` = VALUES(`flag`), `comments` = VALUES(`comments`), `updated_by_id` = VALUES(`updated_by_id`), `birthdate` = VALUES(`birthdate`), `anniversary` = VALUES(`anniversary`), `updated_date` = VALUES(`updated_date`);
  ELSEIF pvAction = 3 THEN
    -- The member's own rows go with it, as sp_MEM_DeleteDeleteStatusMembers deletes them.
    DELETE FROM `act_guest` WHERE `guest_of_attendance_id` IN (SELECT `id` FROM `act_attendance` WHERE `attend_member_id` = `pvid`);
    DELETE FROM `act_attendance` WHERE `attend_member_id` = `pvid`;
    DELETE FROM `persons` WHERE `member_id` = `pvid`;
    DELETE FROM `sys_address` WHERE `record_id` = `pvid` AND `workspace_type_id` = 1;
    DELETE FROM `sys_custom_field_data` WHERE `record_id` = `pvid` AND `workspace_type_id` = 1;
    DELETE FROM `postings` WHERE `member_id` = `pvid`;
    DELETE FROM `mem_club_rel` WHERE `member_id` = `pvid`;
    DELETE FROM `mem_member_rel` WHERE `member_id` = `pvid` OR `member_id_rel` = `pvid`;
    DELETE FROM `mem_item_usage` WHERE `assigned_member_id` = `pvid`;
    DELETE FROM `mem_status_history` WHERE `member_id` = `pvid`;
    DELETE FROM `mem_private_field_data` WHERE `id` = `pvid`;
    DELETE FROM `mem_photo` WHERE `record_id` = `pvid` AND `btype_id` = 1;
    DELETE FROM `todo` WHERE `record_id` = `pvid` AND `record_type` = 1;
    DELETE FROM `members` WHERE `id` = `pvid`;
  END IF;
  IF pvAction IN (1, 2) THEN
    UPDATE `members` SET `fullname` = fn_GetMemberName(`id`, fn_GetDefaultNameFormat()) WHERE `id` = vId;
    IF `pvstatus_id` IS NOT NULL AND NOT (`pvstatus_id` <=> vOldStatus) THEN
      CALL sp_MEM_AddStatusHistory(vId, `pvstatus_id`, NULL, `pvCurrentUserId`);
      IF pvAction = 1 THEN
        INSERT INTO `postings` (`posting_type_id`, `date_posted`, `date_recognized`, `amount`, `comments`, `gen_receipt_ind`, `updated_date`, `member_id`, `status_id`)
        SELECT a.`posting_type_id`, NOW(), CURDATE(), fn_GetSignedPostingAmount(IFNULL(a.`amount`, 0), a.`posting_type_id`, `pvCurrentUserId`), a.`comments`, t.`gen_receipt_ind`, NOW(), vId, `pvstatus_id`
          FROM `lst_status_auto_post` a
          JOIN `posting_type` t ON t.`id` = a.`posting_type_id`
         WHERE a.`status_id` = `pvstatus_id` AND a.`autopost_type_id` = 4;
      END IF;
    END IF;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
