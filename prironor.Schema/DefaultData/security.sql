-- Security group 1 holds the administrators; the mtadmin user starts with the password "password".
INSERT INTO `lst_security_group` (`id`, `group_name`, `description`, `system_ind`, `updated_date`) VALUES
  (1, 'Administrators', 'Full access', 'Y', NOW());
INSERT INTO `user_sec` (`id`, `username`, `userpass`, `sec_group_id`, `active_ind`, `hidden_ind`, `login_ind`, `real_name`, `created_date`, `updated_date`) VALUES
  (1, 'mtadmin', '10000:IhHTPzBjwPjYLtDi0brN3wYLm1K99Zb9:M4x7IBeg81Lgekd5Kcs3akcAWCFP8AcP', 1, 'Y', 'N', 'N', 'Administrator', NOW(), NOW());
