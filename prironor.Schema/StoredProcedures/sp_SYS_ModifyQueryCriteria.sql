DROP PROCEDURE IF EXISTS `sp_SYS_ModifyQueryCriteria`;
CREATE PROCEDURE `sp_SYS_ModifyQueryCriteria`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvquery_id` INT, IN `pvsequence` SMALLINT, IN `pvlparen` VARCHAR(255), IN `pvcolumn_id` INT, IN `pvoperator` VARCHAR(255), IN `pvdata_value` TEXT, IN `pvdata_value_display` TEXT, IN `pvrparen` VARCHAR(255), IN `pvboolean_operator` VARCHAR(255))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `sys_query_criteria` (`query_id`, `sequence`, `lparen`, `column_id`, `operator`, `data_value`, `data_value_display`, `rparen`, `boolean_operator`) VALUES (`pvquery_id`, `pvsequence`, `pvlparen`, `pvcolumn_id`, `pvoperator`, `pvdata_value`, `pvdata_value_display`, `pvrparen`, `pvboolean_operator`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `sys_query_criteria` (`id`, `query_id`, `sequence`, `lparen`, `column_id`, `operator`, `data_value`, `data_value_display`, `rparen`, `boolean_operator`) VALUES (`pvid`, `pvquery_id`, `pvsequence`, `pvlparen`, `pvcolumn_id`, `pvoperator`, `pvdata_value`, `pvdata_value_display`, `pvrparen`, `pvboolean_operator`)
      ON DUPLICATE KEY UPDATE `query_id` = VALUES(`query_id`), `sequence` = VALUES(`sequence`), `lparen` = VALUES(`lparen`), `column_id` = VALUES(`column_id`), `operator` = VALUES(`operator`), `data_value` = VALUES(`data_value`), `data_value_display` = VALUES(`data_value_display`), `rparen` = VALUES(`rparen`), `boolean_operator` = VALUES(`boolean_operator`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `sys_query_criteria` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
