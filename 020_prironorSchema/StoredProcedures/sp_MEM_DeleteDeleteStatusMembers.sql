DROP PROCEDURE IF EXISTS `sp_MEM_DeleteDeleteStatusMembers`;
CREATE PROCEDURE `sp_MEM_DeleteDeleteStatusMembers`()
BEGIN
  DELETE FROM members WHERE status_id = fn_GetDeleteStatus();
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
