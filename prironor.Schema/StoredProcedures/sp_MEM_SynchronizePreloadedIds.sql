DROP PROCEDURE IF EXISTS `sp_MEM_SynchronizePreloadedIds`;
CREATE PROCEDURE `sp_MEM_SynchronizePreloadedIds`(IN `pvCurrentUserId` INT)
BEGIN
  UPDATE member_preloaded_id p SET p.used_ind = IF(EXISTS (SELECT 1 FROM members m WHERE m.display_id = p.member_id), 'Y', 'N');
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
