-- The preview panes a workspace offers; the ids are the ones MemberPreviewService (workspace 1,
-- members) and ActivityPreviewService (workspace 3, activities) switch on. GroupPreviewService defines none.
REPLACE INTO `lst_previews` (`id`, `workspace_type_id`, `display_name`) VALUES
  (100, 1, 'Activity Postings'), (101, 1, 'Address'), (102, 1, 'Address (City and Country)'),
  (103, 1, 'Contact Information'), (104, 1, 'Donations'), (105, 1, 'Dues'),
  (106, 1, 'E-mail Sent (Low Priority)'), (107, 1, 'E-mail Sent (High Priority)'), (108, 1, 'Assigned Items'),
  (109, 1, 'Friends & Family'), (110, 1, 'Related Groups'), (111, 1, 'Related Members'), (112, 1, 'To-Do Items'),
  (113, 1, 'Dues and Donations'), (114, 1, 'All Postings'), (115, 1, 'Name and Address'),
  (300, 3, 'Activity Summary'), (301, 3, 'Attendance Counts'), (302, 3, 'Attendees'), (303, 3, 'Paid Attendees'),
  (304, 3, 'Activity Postings'), (305, 3, 'Attendance by Role'), (306, 3, 'Attendance by Status');
