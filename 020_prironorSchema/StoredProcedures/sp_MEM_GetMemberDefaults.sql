DROP PROCEDURE IF EXISTS `sp_MEM_GetMemberDefaults`;
CREATE PROCEDURE `sp_MEM_GetMemberDefaults`(IN `pvUser_Sec_Id` VARCHAR(4000))
BEGIN
  SELECT `status_id`, `joindate`, `expiredate`, `reference_id`, `occupation_id`, `gender_id`, `wkphcd`, `othphcd`, `mailings_ind`, `head_of_household_ind`, `reports_ind`, `flag`
    FROM `mem_member_defaults`;
END;
