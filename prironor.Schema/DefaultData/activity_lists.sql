-- The pick lists the activity and attendance forms need on a new database; default_ind marks the
-- entry a new attendance starts with, attendee_ind the statuses that count as attending.
INSERT INTO `lst_activity_type` (`activity_type_name`, `default_ind`) VALUES
  ('General', 'Y'),
  ('Class', 'N'),
  ('Event', 'N'),
  ('Meeting', 'N');
INSERT INTO `lst_attendance_role` (`attendance_role_name`, `default_ind`) VALUES
  ('Attendee', 'Y'),
  ('Guest', 'N'),
  ('Instructor', 'N'),
  ('Volunteer', 'N');
INSERT INTO `lst_attendance_status` (`status`, `attendee_ind`, `default_ind`) VALUES
  ('Registered', 'Y', 'Y'),
  ('Attended', 'Y', 'N'),
  ('Absent', 'N', 'N'),
  ('Canceled', 'N', 'N');
