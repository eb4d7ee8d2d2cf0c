-- E-mail queue statuses: the EmailQueueStatus enum.
REPLACE INTO `lst_email_statuses` (`id`, `description`) VALUES
  (0, 'Not Set'), (1, 'Ready'), (2, 'In Progress'), (3, 'Cancel Pending'), (4, 'Canceled'),
  (5, 'Partially Sent'), (6, 'Sent'), (7, 'Failed'), (8, 'Deferred');
-- E-mail priorities. The sender maps a priority by its name (High, Low, else Normal) to the
-- message's MailPriority.
REPLACE INTO `lst_email_priorities` (`id`, `description`, `default_ind`) VALUES
  (1, 'High', 'N'), (2, 'Normal', 'Y'), (3, 'Low', 'N');
-- E-mail profile log types: the EmailLogTypeEnum enum.
REPLACE INTO `lst_email_log_types` (`id`, `log_type_name`, `default_ind`) VALUES
  (0, 'Standard', 'Y'), (1, 'Detailed', 'N');
