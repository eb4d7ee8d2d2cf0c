DROP PROCEDURE IF EXISTS `sp_SYS_DeleteUserCriteria`;
CREATE PROCEDURE `sp_SYS_DeleteUserCriteria`(IN `pvUser_Sec_Id` INT, IN `pvResultKey` VARCHAR(255))
BEGIN
  -- A new search replaces the user's staged criteria and record-refresh keys.
  DELETE FROM sys_user_criteria WHERE UserSecId = pvUser_Sec_Id;
  DELETE FROM sys_user_criteria_pk_refresh WHERE UserSecId = pvUser_Sec_Id;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
