-- The record tabs of each workspace; the ids are the ones CommandBarService switches on (members
-- 1-11, groups 20-26, activities 30-34). app_type_id 3 = ApplicationTypeEnum.Both. A General tab
-- can't be hidden. A user's own order and visibility are kept in sys_user_tab.
REPLACE INTO `sys_workspace_tab` (`id`, `workspace_type_id`, `app_type_id`, `tab_name`, `hideable_ind`, `default_visible_ind`, `sort_order`) VALUES
  (1, 1, 3, 'General', 'N', 'Y', 1), (2, 1, 3, 'Dues', 'Y', 'Y', 2), (3, 1, 3, 'Donations', 'Y', 'Y', 3),
  (4, 1, 3, 'Friends & Family', 'Y', 'Y', 4), (5, 1, 3, 'Associations', 'Y', 'Y', 5), (6, 1, 3, 'Groups', 'Y', 'Y', 6),
  (7, 1, 3, 'Items', 'Y', 'Y', 7), (8, 1, 3, 'To-Do', 'Y', 'Y', 8), (9, 1, 3, 'Files', 'Y', 'Y', 9),
  (10, 1, 3, 'Activities', 'Y', 'Y', 10), (11, 1, 3, 'Custom Fields', 'Y', 'Y', 11),
  (20, 2, 3, 'General', 'N', 'Y', 1), (24, 2, 3, 'Dues', 'Y', 'Y', 2), (21, 2, 3, 'Items', 'Y', 'Y', 3),
  (22, 2, 3, 'Membership', 'Y', 'Y', 4), (23, 2, 3, 'To-Do', 'Y', 'Y', 5), (25, 2, 3, 'Files', 'Y', 'Y', 6),
  (26, 2, 3, 'Custom Fields', 'Y', 'Y', 7),
  (30, 3, 3, 'General', 'N', 'Y', 1), (31, 3, 3, 'Attendance', 'Y', 'Y', 2), (32, 3, 3, 'Postings', 'Y', 'Y', 3),
  (33, 3, 3, 'Files', 'Y', 'Y', 4), (34, 3, 3, 'Advanced Settings', 'Y', 'Y', 5);
