-- The fixed lists of the status editor; ids are the values of the enums the code compares them with.
-- CompoundingPeriodEnum
REPLACE INTO `lst_compounding_periods` (`id`, `period_name`, `default_ind`) VALUES
  (1, 'Daily', 'N'),
  (2, 'Monthly', 'Y'),
  (3, 'Yearly', 'N');
-- DuesProrateTypeEnum; id 0 (DoNotProrate) needs NO_AUTO_VALUE_ON_ZERO to be stored as 0.
SET @old_sql_mode = @@SESSION.sql_mode;
SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_AUTO_VALUE_ON_ZERO');
REPLACE INTO `lst_prorate_types` (`id`, `display_name`, `default_ind`) VALUES
  (0, 'Do Not Prorate', 'Y'),
  (1, 'By Day', 'N'),
  (2, 'By Month', 'N'),
  (3, 'Standard', 'N');
SET SESSION sql_mode = @old_sql_mode;
-- StatusExpirationRuleEnum
REPLACE INTO `lst_status_expiration_rules` (`id`, `rule_description`, `rule_code`, `default_ind`) VALUES
  (1, 'Never', 'NEVER', 'Y'),
  (2, 'End Date', 'ENDDATE', 'N'),
  (3, 'Age', 'AGE', 'N'),
  (4, 'Start Plus Days', 'DAYS', 'N'),
  (5, 'Due Date From Withdraw Date', 'WITHDRAW', 'N');
-- StatusAutoPostTypeEnum
REPLACE INTO `lst_status_autopost_types` (`id`, `type_description`, `default_ind`) VALUES
  (1, 'Specific Date', 'Y'),
  (2, 'Start Date', 'N'),
  (3, 'End Date', 'N'),
  (4, 'New Record Save', 'N'),
  (5, 'Exclusion', 'N');
-- No enum names the relationship rules; the status keeps the id it was given.
REPLACE INTO `lst_relationship_rules` (`id`, `rule_name`) VALUES
  (1, 'None'),
  (2, 'Primary member'),
  (3, 'Associated with a primary member');
