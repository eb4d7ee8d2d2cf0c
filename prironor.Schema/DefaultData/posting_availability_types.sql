-- Where a posting type is offered: ids are the PostingAvailabilityType values.
REPLACE INTO `lst_posting_availability_types` (`id`, `description`, `display_name`) VALUES
  (1, 'Member dues and payments', 'Dues'),
  (2, 'Donations', 'Donations'),
  (3, 'Activity fees and payments', 'Activities'),
  (4, 'Group dues and payments', 'Group Dues');
