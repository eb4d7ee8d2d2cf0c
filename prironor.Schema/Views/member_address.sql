-- The members' addresses, as the search and report columns name them: the rows of sys_address
-- that belong to members (workspace type 1); display_ind is the address's current flag.
CREATE OR REPLACE VIEW `member_address` AS
SELECT `id`, `record_id` AS `member_id`, `address_type_id`, `address`, `city_id`, `state_id`, `county_id`, `country_id`,
       `zip`, `hmphone`, `hmphcd`, `current_ind` AS `display_ind`, `updated_date`
  FROM `sys_address`
 WHERE `workspace_type_id` = 1;
