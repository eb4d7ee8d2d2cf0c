-- The pick lists the member and group forms need on a new database.
INSERT INTO `lst_gender` (`gender_name`, `gender_abbr`, `default_ind`) VALUES
  ('Unknown', 'U', 'Y'),
  ('Female', 'F', 'N'),
  ('Male', 'M', 'N');
INSERT INTO `lst_group_type` (`club_type_name`, `default_ind`) VALUES
  ('General', 'Y'),
  ('Committee', 'N'),
  ('Family', 'N');
INSERT INTO `lst_occupation` (`occupation_name`, `default_ind`) VALUES
  ('Unknown', 'Y');
INSERT INTO `lst_reference` (`reference_name`, `default_ind`) VALUES
  ('Unknown', 'Y');
