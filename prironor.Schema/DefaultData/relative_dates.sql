-- The relative dates a date criterion can name (AdvCriteriaDateViewModel): the codes
-- sp_SYS_BuildCriteriaWhere turns into dates; "REL" takes a day offset ("REL +5"), and a code
-- marked date_range_ind stands for its first to its last day.
REPLACE INTO `lst_relative_dates` (`id`, `relative_date_code`, `relative_date_name`, `date_range_ind`) VALUES
  (1, 'CD', 'Today', 'N'),
  (2, 'REL', 'Today plus or minus days', 'N'),
  (3, 'FDM', 'First day of this month', 'N'),
  (4, 'LDM', 'Last day of this month', 'N'),
  (5, 'FDY', 'First day of this year', 'N'),
  (6, 'LDY', 'Last day of this year', 'N'),
  (7, 'TW', 'This week', 'Y'),
  (8, 'TM', 'This month', 'Y'),
  (9, 'LM', 'Last month', 'Y'),
  (10, 'NM', 'Next month', 'Y'),
  (11, 'TY', 'This year', 'Y'),
  (12, 'LY', 'Last year', 'Y'),
  (13, 'NY', 'Next year', 'Y');
