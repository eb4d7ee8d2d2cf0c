DROP PROCEDURE IF EXISTS `sp_LST_GetStatuses`;
CREATE PROCEDURE `sp_LST_GetStatuses`()
BEGIN
  -- Names come from the lists they name, so a rename shows at once.
  SELECT s.`id`, s.`statusname`, s.`display_code`, s.`yearly_dues`, s.`prorate_ind`, s.`prorate_type_id`, p.`display_name` AS `prorate_type_name`, s.`custom_prorate_amount`, s.`relationship_rule_id`, s.`association_required_ind`,
         s.`expiration_rule_id`, e.`rule_description` AS `expiration_rule_name`, s.`expire_age`, s.`expire_days`, s.`next_status_id`, n.`statusname` AS `next_status_name`, s.`next_status_delay`, s.`attendance_limit`,
         s.`active_ind`, s.`mail_ind`, s.`report_ind`, s.`hidden_ind`, s.`delete_ind`, s.`default_ind`
    FROM `lst_status` s
    LEFT JOIN `lst_prorate_types` p ON p.`id` = s.`prorate_type_id`
    LEFT JOIN `lst_status_expiration_rules` e ON e.`id` = s.`expiration_rule_id`
    LEFT JOIN `lst_status` n ON n.`id` = s.`next_status_id`;
END;
