-- The groups' addresses, as the search and report columns name them: the rows of sys_address
-- that belong to groups (workspace type 2); display_ind is the address's current flag.
CREATE OR REPLACE VIEW `club_address` AS
SELECT `id`, `record_id` AS `club_id`, `address_type_id`, `address`, `city_id`, `state_id`, `county_id`, `country_id`,
       `zip`, `hmphone`, `hmphcd`, `current_ind` AS `display_ind`, `updated_date`
  FROM `sys_address`
 WHERE `workspace_type_id` = 2;
