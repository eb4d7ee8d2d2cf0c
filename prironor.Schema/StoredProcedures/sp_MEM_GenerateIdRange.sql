DROP PROCEDURE IF EXISTS `sp_MEM_GenerateIdRange`;
CREATE PROCEDURE `sp_MEM_GenerateIdRange`(IN `pvCurrentUserId` INT, IN `pvStartRange` INT, IN `pvEndRange` INT)
BEGIN
  DECLARE vNext INT DEFAULT pvStartRange;
  WHILE vNext <= pvEndRange DO
    IF NOT EXISTS (SELECT 1 FROM member_preloaded_id WHERE member_id = CAST(vNext AS CHAR)) THEN
      INSERT INTO member_preloaded_id (member_id, active_ind, used_ind) VALUES (CAST(vNext AS CHAR), 'Y', 'N');
    END IF;
    SET vNext = vNext + 1;
  END WHILE;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
