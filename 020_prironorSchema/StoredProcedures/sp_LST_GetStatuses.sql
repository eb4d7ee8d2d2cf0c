DROP PROCEDURE IF EXISTS `sp_LST_GetStatuses`;
CREATE PROCEDURE `sp_LST_GetStatuses`()
BEGIN
  SELECT `id`, `statusname`, `display_code`, `yearly_dues`, `prorate_ind`, `prorate_type_id`, `prorate_type_name`, `custom_prorate_amount`, `relationship_rule_id`, `association_required_ind`, `expiration_rule_id`, `expiration_rule_name`, `expire_age`, `expire_days`, `next_status_id`, `next_status_name`, `next_status_delay`, `attendance_limit`, `active_ind`, `mail_ind`, `report_ind`, `hidden_ind`, `delete_ind`, `default_ind`
    FROM `lst_status`;
END;
