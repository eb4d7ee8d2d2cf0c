DROP PROCEDURE IF EXISTS `sp_LST_ModifyCustomFieldOption`;
CREATE PROCEDURE `sp_LST_ModifyCustomFieldOption`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvcf_column_id` INT, IN `pvlist_value` TEXT, IN `pvsort_order` INT, IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_custom_field_option` (`cf_column_id`, `list_value`, `sort_order`, `default_ind`) VALUES (`pvcf_column_id`, `pvlist_value`, `pvsort_order`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_custom_field_option` (`id`, `cf_column_id`, `list_value`, `sort_order`, `default_ind`) VALUES (`pvid`, `pvcf_column_id`, `pvlist_value`, `pvsort_order`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `cf_column_id` = VALUES(`cf_column_id`), `list_value` = VALUES(`list_value`), `sort_order` = VALUES(`sort_order`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_custom_field_option` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
