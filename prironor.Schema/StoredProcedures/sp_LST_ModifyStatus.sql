DROP PROCEDURE IF EXISTS `sp_LST_ModifyStatus`;
CREATE PROCEDURE `sp_LST_ModifyStatus`(IN `pvAction` INT, IN `pvCurrentUserId` INT, IN `pvid` INT, IN `pvstatusname` VARCHAR(25), IN `pvdisplay_code` VARCHAR(10), IN `pvyearly_dues` DECIMAL(14,4), IN `pvprorate_ind` CHAR(1), IN `pvprorate_type_id` INT, IN `pvcustom_prorate_amount` DECIMAL(14,4), IN `pvrelationship_rule_id` INT, IN `pvexpiration_rule_id` INT, IN `pvexpire_age` INT, IN `pvexpire_days` INT, IN `pvnext_status_id` INT, IN `pvnext_status_delay` INT, IN `pvattendance_limit` INT, IN `pvactive_ind` CHAR(1), IN `pvmail_ind` CHAR(1), IN `pvreport_ind` CHAR(1), IN `pvhidden_ind` CHAR(1), IN `pvdefault_ind` CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT NULL;
  SET vId = `pvid`;
  IF pvAction = 1 THEN
    INSERT INTO `lst_status` (`statusname`, `display_code`, `yearly_dues`, `prorate_ind`, `prorate_type_id`, `custom_prorate_amount`, `relationship_rule_id`, `expiration_rule_id`, `expire_age`, `expire_days`, `next_status_id`, `next_status_delay`, `attendance_limit`, `active_ind`, `mail_ind`, `report_ind`, `hidden_ind`, `default_ind`) VALUES (`pvstatusname`, `pvdisplay_code`, `pvyearly_dues`, `pvprorate_ind`, `pvprorate_type_id`, `pvcustom_prorate_amount`, `pvrelationship_rule_id`, `pvexpiration_rule_id`, `pvexpire_age`, `pvexpire_days`, `pvnext_status_id`, `pvnext_status_delay`, `pvattendance_limit`, `pvactive_ind`, `pvmail_ind`, `pvreport_ind`, `pvhidden_ind`, `pvdefault_ind`);
    SET vId = LAST_INSERT_ID();
  ELSEIF pvAction = 2 THEN
    INSERT INTO `lst_status` (`id`, `statusname`, `display_code`, `yearly_dues`, `prorate_ind`, `prorate_type_id`, `custom_prorate_amount`, `relationship_rule_id`, `expiration_rule_id`, `expire_age`, `expire_days`, `next_status_id`, `next_status_delay`, `attendance_limit`, `active_ind`, `mail_ind`, `report_ind`, `hidden_ind`, `default_ind`) VALUES (`pvid`, `pvstatusname`, `pvdisplay_code`, `pvyearly_dues`, `pvprorate_ind`, `pvprorate_type_id`, `pvcustom_prorate_amount`, `pvrelationship_rule_id`, `pvexpiration_rule_id`, `pvexpire_age`, `pvexpire_days`, `pvnext_status_id`, `pvnext_status_delay`, `pvattendance_limit`, `pvactive_ind`, `pvmail_ind`, `pvreport_ind`, `pvhidden_ind`, `pvdefault_ind`)
      ON DUPLICATE KEY UPDATE `statusname` = VALUES(`statusname`), `display_code` = VALUES(`display_code`), `yearly_dues` = VALUES(`yearly_dues`), `prorate_ind` = VALUES(`prorate_ind`), `prorate_type_id` = VALUES(`prorate_type_id`), `custom_prorate_amount` = VALUES(`custom_prorate_amount`), `relationship_rule_id` = VALUES(`relationship_rule_id`), `expiration_rule_id` = VALUES(`expiration_rule_id`), `expire_age` = VALUES(`expire_age`), `expire_days` = VALUES(`expire_days`), `next_status_id` = VALUES(`next_status_id`), `next_status_delay` = VALUES(`next_status_delay`), `attendance_limit` = VALUES(`attendance_limit`), `active_ind` = VALUES(`active_ind`), `mail_ind` = VALUES(`mail_ind`), `report_ind` = VALUES(`report_ind`), `hidden_ind` = VALUES(`hidden_ind`), `default_ind` = VALUES(`default_ind`);
  ELSEIF pvAction = 3 THEN
    DELETE FROM `lst_status` WHERE `id` = `pvid`;
  END IF;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vId AS id;
END;
