-- The choices of a view column in the view editor and the user reports: alignment as
-- GridColumnFactory.GetContentAlignmentFromId and ReportAlignmentEnum read it (1 left, 2 centre,
-- 3 right), letter case as sp_SYS_GetWorkspaceList applies it, and sort levels (0 none, 1-9 the
-- order GridColumnFactory sorts by).
REPLACE INTO `lst_alignments` (`id`, `display_name`, `default_ind`) VALUES
  (1, 'Left', 'Y'),
  (2, 'Center', 'N'),
  (3, 'Right', 'N');
REPLACE INTO `lst_cases` (`id`, `display_name`, `default_ind`) VALUES
  (1, 'As Entered', 'Y'),
  (2, 'UPPER CASE', 'N'),
  (3, 'lower case', 'N'),
  (4, 'First letter capital', 'N');
SET @saved_sql_mode = @@SESSION.sql_mode;
SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_AUTO_VALUE_ON_ZERO');
REPLACE INTO `lst_sort_levels` (`id`, `display_name`, `default_ind`) VALUES
  (0, 'None', 'Y'),
  (1, '1', 'N'),
  (2, '2', 'N'),
  (3, '3', 'N'),
  (4, '4', 'N'),
  (5, '5', 'N'),
  (6, '6', 'N'),
  (7, '7', 'N'),
  (8, '8', 'N'),
  (9, '9', 'N');
SET SESSION sql_mode = @saved_sql_mode;
