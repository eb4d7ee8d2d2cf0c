DROP PROCEDURE IF EXISTS `sp_LST_ModifyAssociationType`;
CREATE PROCEDURE `sp_LST_ModifyAssociationType`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvrelationship_type_name` VARCHAR(255), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_association_type` (`relationship_type_name`, `default_ind`) VALUES (`pvrelationship_type_name`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_association_type` (`id`, `relationship_type_name`, `default_ind`) VALUES (`pvid`, `pvrelationship_type_name`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `relationship_type_name` = VALUES(`relationship_type_name`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_association_type` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
