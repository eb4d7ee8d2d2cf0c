DROP PROCEDURE IF EXISTS `sp_SYS_ToggleFlag`;
CREATE PROCEDURE `sp_SYS_ToggleFlag`(IN `pvFlag_Id` INT, IN `pvId_List` TEXT, IN `pvCurrentUserId` INT)
BEGIN
  -- Flag ids as ToggleFlagDataAccessService serves them: 0 mailings, 1 reports, 2 general flag, 3 head of household (members).
  UPDATE `members`
     SET `mailings_ind` = IF(`pvFlag_Id` = 0, IF(`mailings_ind` = 'Y', 'N', 'Y'), `mailings_ind`),
         `reports_ind` = IF(`pvFlag_Id` = 1, IF(`reports_ind` = 'Y', 'N', 'Y'), `reports_ind`),
         `flag` = IF(`pvFlag_Id` = 2, IF(`flag` = 'Y', 'N', 'Y'), `flag`),
         `head_of_household_ind` = IF(`pvFlag_Id` = 3, IF(`head_of_household_ind` = 'Y', 'N', 'Y'), `head_of_household_ind`),
         `updated_by_id` = `pvCurrentUserId`,
         `updated_date` = NOW()
   WHERE FIND_IN_SET(`id`, `pvId_List`) > 0;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
