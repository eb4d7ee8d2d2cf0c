DROP PROCEDURE IF EXISTS `sp_SYS_ToggleFlag`;
CREATE PROCEDURE `sp_SYS_ToggleFlag`(IN `pvFlag_Id` INT, IN `pvId_List` TEXT, IN `pvCurrentUserId` INT)
BEGIN
  -- Flag ids as ToggleFlagDataAccessService serves them: 0 mailings, 1 reports, 2 general flag,
  -- 3 head of household (members); 4 mailings and 5 auto relate (groups).
  UPDATE `clubs`
     SET `mailings_ind` = IF(`pvFlag_Id` = 4, IF(`mailings_ind` = 'Y', 'N', 'Y'), `mailings_ind`),
         `auto_relate_ind` = IF(`pvFlag_Id` = 5, IF(`auto_relate_ind` = 'Y', 'N', 'Y'), `auto_relate_ind`),
         `updated_by_id` = `pvCurrentUserId`,
         `updated_date` = NOW()
   WHERE `pvFlag_Id` IN (4, 5) AND FIND_IN_SET(`id`, `pvId_List`) > 0;
  UPDATE `members`
     SET `mailings_ind` = IF(`pvFlag_Id` = 0, IF(`mailings_ind` = 'Y', 'N', 'Y'), `mailings_ind`),
         `reports_ind` = IF(`pvFlag_Id` = 1, IF(`reports_ind` = 'Y', 'N', 'Y'), `reports_ind`),
         `flag` = IF(`pvFlag_Id` = 2, IF(`flag` = 'Y', 'N', 'Y'), `flag`),
         `head_of_household_ind` = IF(`pvFlag_Id` = 3, IF(`head_of_household_ind` = 'Y', 'N', 'Y'), `head_of_household_ind`),
         `updated_by_id` = `pvCurrentUserId`,
         `updated_date` = NOW()
   WHERE `pvFlag_Id` IN (0, 1, 2, 3) AND FIND_IN_SET(`id`, `pvId_List`) > 0;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
