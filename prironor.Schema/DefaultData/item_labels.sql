-- The item-usage entry fields; ids are the ItemLabelEnum values, column_name the field each names.
INSERT INTO `lst_item_label` (`id`, `label_name`, `label_text`, `column_name`, `display_ind`) VALUES
  (1, 'Date 1', 'Date', 'assigned_date', 'Y'),
  (2, 'Date 2', 'Date 2', 'assigned_date2', 'N'),
  (3, 'Text 1', 'Text', 'assigned_text', 'N'),
  (4, 'Text 2', 'Text 2', 'assigned_text2', 'N'),
  (5, 'Nbr 1', 'Number', 'assigned_nbr', 'N'),
  (6, 'Nbr 2', 'Number 2', 'assigned_nbr2', 'N');
