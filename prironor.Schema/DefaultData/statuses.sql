-- Starting membership statuses; "(Delete)" is the status fn_GetDeleteStatus finds.
INSERT INTO `lst_status` (`statusname`, `display_code`, `yearly_dues`, `active_ind`, `mail_ind`, `report_ind`, `hidden_ind`, `delete_ind`, `default_ind`) VALUES
  ('Active', 'A', 0, 'Y', 'Y', 'Y', 'N', 'N', 'Y'),
  ('Inactive', 'I', 0, 'N', 'N', 'Y', 'N', 'N', 'N'),
  ('(Delete)', 'D', 0, 'N', 'N', 'N', 'Y', 'Y', 'N');
