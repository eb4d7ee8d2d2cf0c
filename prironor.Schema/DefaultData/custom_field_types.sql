-- Custom-field data types: ids are the ColumnDataType values the custom-field editor switches on.
REPLACE INTO `lst_custom_field_data_types` (`id`, `db_col_type`, `display_name`, `allow_length_ind`, `cf_max_length`, `default_ind`) VALUES
  (1, 'VARCHAR', 'Text', 'Y', 255, 'Y'),
  (3, 'DATE', 'Date', 'N', 10, 'N'),
  (4, 'INT', 'Number', 'N', 11, 'N'),
  (5, 'DECIMAL', 'Decimal', 'N', 18, 'N'),
  (7, 'DECIMAL', 'Currency', 'N', 18, 'N');
-- Custom-field entry styles: ids are the CustomFieldCriteriaType values; 1000 and 1001 are lists.
REPLACE INTO `lst_custom_field_criteria_types` (`id`, `cf_style_name`, `list_ind`, `default_ind`) VALUES
  (1, 'Text', 'N', 'Y'),
  (2, 'Currency', 'N', 'N'),
  (3, 'Checkbox', 'N', 'N'),
  (5, 'Date', 'N', 'N'),
  (7, 'Number', 'N', 'N'),
  (9, 'Decimal', 'N', 'N'),
  (1000, 'List', 'Y', 'N'),
  (1001, 'List Editable', 'Y', 'N');
