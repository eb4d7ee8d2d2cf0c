-- The report catalogue: the system reports whose classes the reports assembly exports under
-- class_name, with the workspace whose search selects their records (104 members, 105 groups,
-- 106 activities, 107 postings; the general reports ignore the search), their report type
-- (ReportTypeEnum) and the ExportKeys field of their settings panel.
-- The receipts that a posting prints at once (RemoteSystemReportEnum: 42 member dues, 41 donation,
-- 20 activity, 95 group) and the labels of Members > Random (98) are held under the numbers the
-- client asks for.
INSERT INTO `rpt_report` (`id`, `report_name`, `active_title`, `report_type_id`, `workspace_type_id`, `search_type_id`, `class_name`, `system_ind`, `custom_ind`, `user_ind`, `my_favorite`, `settings_export_key`) VALUES
  (1, 'Member List', 'Member List', 1, 104, 1, 'RptMemList', 'Y', 'N', 'N', 'N', 'RptSetDefault'),
  (2, 'Name and ID List', 'Name and ID List', 1, 104, 1, 'RptMemNameIdList', 'Y', 'N', 'N', 'N', 'RptSetNameIdList'),
  (3, 'Member Summary', 'Member Summary', 1, 104, 1, 'RptMemSummary', 'Y', 'N', 'N', 'N', 'RptMemberSummary'),
  (4, 'Member Statistics', 'Member Statistics', 1, 104, 1, 'RptMemStats', 'Y', 'N', 'N', 'N', 'RptSetMemStats'),
  (5, 'Member Directory with Photos', 'Member Directory', 1, 104, 1, 'RptMemDirListPhoto', 'Y', 'N', 'N', 'N', 'RptSetDirListPhoto'),
  (6, 'Member Account Statement', 'Account Statement', 1, 104, 1, 'RptMemAcctStmt', 'Y', 'N', 'N', 'N', 'RptSetAcctStmt'),
  (7, 'Member Mailing Labels', 'Member Mailing Labels', 4, 104, 1, 'RptMemMailingLabels', 'Y', 'N', 'N', 'N', 'RptSetFormat'),
  (8, 'Member Photo ID Cards', 'Member Photo ID Cards', 3, 104, 1, 'RptMemPhotoCard', 'Y', 'N', 'N', 'N', 'RptSetStartPositionOnly'),
  (9, 'Member Photo ID Cards with Friends and Family', 'Photo ID Cards', 3, 104, 1, 'RptMemPhotoCardAll', 'Y', 'N', 'N', 'N', 'RptSetStartPositionOnly'),
  (10, 'Membership Cards', 'Membership Cards', 2, 104, 1, 'RptMemMembershipCard', 'Y', 'N', 'N', 'N', 'RptSetStartPositionOnly'),
  (11, 'Receipts', 'Receipt', 1, 107, 1, 'RptPostReceipt', 'Y', 'N', 'N', 'N', 'RptSetReceipt'),
  (12, 'Group Summary', 'Group Summary', 1, 105, 1, 'RptGrpSummary', 'Y', 'N', 'N', 'N', 'RptGroupSummary'),
  (13, 'Group Account Statement', 'Account Statement', 1, 105, 1, 'RptGrpAcctStmt', 'Y', 'N', 'N', 'N', 'RptSetGrpAcctStmt'),
  (14, 'Group Mailing Labels', 'Group Mailing Labels', 4, 105, 1, 'RptGrpMailingLabels', 'Y', 'N', 'N', 'N', 'RptSetFormat'),
  (15, 'Activity Detail', 'Activity Detail', 1, 106, 1, 'RptActDetail', 'Y', 'N', 'N', 'N', 'RptSetActDetail'),
  (16, 'Activity Statistics by Gender', 'Activity Statistics by Gender', 1, 106, 1, 'RptActStatsByGender', 'Y', 'N', 'N', 'N', 'RptSetActStatsByGender'),
  (17, 'Liability Waiver', 'Liability Waiver', 1, 106, 1, 'RptActLiabilityWaiver', 'Y', 'N', 'N', 'N', 'RptSetLiabilityWaiver'),
  (18, 'Return Address Labels', 'Return Address Labels', 5, 107, 1, 'RptGenReturnAddress', 'Y', 'N', 'N', 'N', 'RptSetFormat'),
  (19, 'To-Do List', 'To-Do List', 1, 107, 1, 'RptGenToDoList', 'Y', 'N', 'N', 'N', 'RptToDoList'),
  (21, 'My To-Do List', 'My To-Do List', 1, 107, 1, 'RptGenToDoUser', 'Y', 'N', 'N', 'N', 'RptToDoList'),
  (20, 'Activity Receipt', 'Receipt', 1, 107, 1, 'RptPostReceipt', 'Y', 'N', 'N', 'N', 'RptSetReceipt'),
  (41, 'Donation Receipt', 'Receipt', 1, 107, 1, 'RptPostReceipt', 'Y', 'N', 'N', 'N', 'RptSetReceipt'),
  (42, 'Member Dues Receipt', 'Receipt', 1, 107, 1, 'RptPostReceipt', 'Y', 'N', 'N', 'N', 'RptSetReceipt'),
  (95, 'Group Receipt', 'Receipt', 1, 107, 1, 'RptPostReceipt', 'Y', 'N', 'N', 'N', 'RptSetReceipt'),
  (98, 'Random Member Labels', 'Random Member Labels', 4, 104, 1, 'RptMemMailingLabels', 'Y', 'N', 'N', 'N', 'RptSetFormat');

-- The settings each report applies before it runs, as the report's own rows (user 0): the report
-- item or parameter (report_object_name), its type (ReportObjectTypeIdEnum: 1 format, 2 parameter,
-- 3 order-by, 4 text box, 5 label start position), its data type (ReportObjectDatatypeIdEnum:
-- 1 text, 2 integer, 4 yes/no, 5 date) and value, in order_by order. A user's own value is saved
-- as a row of the user (sp_RPT_GetReportSettings). The title text box reads the report's title.
INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `sql_statement`, `order_by`)
SELECT `id`, 0, 'SetTitle', 4, 1, NULL, CONCAT('select active_title from rpt_report where id = ', `id`), 0
  FROM `rpt_report` WHERE `class_name` IN ('RptMemList', 'RptMemNameIdList', 'RptMemSummary', 'RptMemStats', 'RptMemDirListPhoto', 'RptMemAcctStmt',
  'RptPostReceipt', 'RptGrpSummary', 'RptGrpAcctStmt', 'RptActDetail', 'RptActStatsByGender', 'RptActLiabilityWaiver', 'RptGenToDoList', 'RptGenToDoUser');

INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `order_by`) VALUES
  (2, 0, 'SortBy', 2, 1, 'MemberName', 1),
  (3, 0, 'ShowComments', 2, 4, 'True', 1), (3, 0, 'ShowAssociated', 2, 4, 'True', 2), (3, 0, 'ShowGroups', 2, 4, 'True', 3),
  (3, 0, 'ShowFriendFamily', 2, 4, 'True', 4), (3, 0, 'ShowCategoryItem', 2, 4, 'True', 5), (3, 0, 'ShowDues', 2, 4, 'True', 6),
  (3, 0, 'ShowDonations', 2, 4, 'True', 7), (3, 0, 'ShowCustom', 2, 4, 'False', 8), (3, 0, 'ShowStatusHistory', 2, 4, 'False', 9),
  (4, 0, 'ShowStatusCount', 2, 4, 'True', 1), (4, 0, 'ShowGenderCount', 2, 4, 'True', 2), (4, 0, 'ShowDonationTotals', 2, 4, 'True', 3),
  (4, 0, 'ShowDuesTotals', 2, 4, 'True', 4), (4, 0, 'ShowAgeBrackets', 2, 4, 'True', 5),
  (5, 0, 'PhotosOnly', 2, 4, 'False', 1),
  (8, 0, 'StartPosition', 5, 2, '1', 1), (9, 0, 'StartPosition', 5, 2, '1', 1), (10, 0, 'StartPosition', 5, 2, '1', 1),
  (11, 0, 'ShowTagLine', 2, 4, 'True', 1), (20, 0, 'ShowTagLine', 2, 4, 'True', 1), (41, 0, 'ShowTagLine', 2, 4, 'True', 1),
  (42, 0, 'ShowTagLine', 2, 4, 'True', 1), (95, 0, 'ShowTagLine', 2, 4, 'True', 1),
  (12, 0, 'ShowComments', 2, 4, 'True', 1), (12, 0, 'ShowMembers', 2, 4, 'True', 2), (12, 0, 'ShowCategoryItem', 2, 4, 'True', 3),
  (12, 0, 'ShowCustom', 2, 4, 'False', 4), (12, 0, 'ShowDues', 2, 4, 'True', 5),
  (15, 0, 'ShowAbsentees', 2, 4, 'False', 1), (15, 0, 'ShowAttendance', 2, 4, 'True', 2), (15, 0, 'ShowPostings', 2, 4, 'False', 3),
  (16, 0, 'ShowAge', 2, 4, 'True', 1), (16, 0, 'ShowGuests', 2, 4, 'True', 2), (16, 0, 'ShowBalance', 2, 4, 'False', 3),
  (17, 0, 'WaiverText', 2, 1, 'I take part in this activity at my own risk and release the organization, its officers and volunteers from any claim for injury, loss or damage arising from it.', 1),
  (19, 0, 'ToDoStatusId', 2, 2, '1', 1), (19, 0, 'ShowFutureInd', 2, 1, 'N', 2),
  (21, 0, 'ToDoStatusId', 2, 2, '1', 1), (21, 0, 'ShowFutureInd', 2, 1, 'N', 2), (21, 0, 'UserId', 2, 2, NULL, 3);

-- The account statements (member 6, group 13), under the return address of the preferences
-- (Preference 1105), as the receipts.
INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `sql_statement`, `order_by`)
SELECT r.`id`, 0, s.`name`, 2, s.`datatype`, s.`value`, IF(s.`name` = 'ReturnAddress', 'select ifnull(fn_GetUserPreferenceValue(1105, 0), '''')', NULL), s.`ord`
  FROM `rpt_report` r
  JOIN (SELECT 'ReturnAddress' AS `name`, 1 AS `datatype`, NULL AS `value`, 1 AS `ord`
        UNION ALL SELECT 'FreeformTop', 1, NULL, 2 UNION ALL SELECT 'FreeformBottom', 1, NULL, 3
        UNION ALL SELECT 'ShowBalanceForward', 4, 'False', 4 UNION ALL SELECT 'BalanceForwardDate', 5, '2000-01-01', 5
        UNION ALL SELECT 'ShowRemittance', 4, 'False', 6 UNION ALL SELECT 'RemitReturnAddress', 1, NULL, 7
        UNION ALL SELECT 'RemitTagLine', 1, NULL, 8) s
 WHERE r.`id` IN (6, 13);
INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `order_by`) VALUES
  (6, 0, 'ShowFriendsFamily', 2, 4, 'False', 9), (13, 0, 'ShowMembership', 2, 4, 'False', 9);

-- The label reports: the format (the default one of the label type), then the start position
-- (it needs the format), the postal code sort; the return address labels print a sheet of the
-- format's size and the return address of the preferences (Preference 1105), as the receipts do.
INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `order_by`)
SELECT r.`id`, 0, 'FormatId', 1, 2, f.`id`, 1
  FROM `rpt_report` r JOIN `rpt_report_format` f ON f.`label_type_id` = IF(r.`id` = 18, 12, 10) AND f.`default_ind` = 'Y'
 WHERE r.`id` IN (7, 14, 18, 98);
INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `order_by`) VALUES
  (7, 0, 'StartPosition', 5, 2, '1', 2), (7, 0, 'ZipSort', 3, 4, 'False', 3), (98, 0, 'StartPosition', 5, 2, '1', 2), (98, 0, 'ZipSort', 3, 4, 'False', 3),
  (14, 0, 'StartPosition', 5, 2, '1', 2), (14, 0, 'ZipSort', 3, 4, 'False', 3),
  (18, 0, 'StartPosition', 5, 2, '1', 2), (18, 0, 'ZipSort', 3, 4, 'False', 3), (18, 0, 'ShowReturnAddress', 2, 4, 'True', 4);
INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `order_by`)
SELECT 18, 0, 'NumAcross', 2, 2, `column_count`, 5 FROM `rpt_report_format` WHERE `label_type_id` = 12 AND `default_ind` = 'Y'
UNION ALL SELECT 18, 0, 'NumDown', 2, 2, `row_count`, 6 FROM `rpt_report_format` WHERE `label_type_id` = 12 AND `default_ind` = 'Y';
INSERT INTO `rpt_report_setting` (`report_id`, `user_sec_id`, `report_object_name`, `report_object_type_id`, `report_object_datatype_id`, `current_value`, `sql_statement`, `order_by`) VALUES
  (11, 0, 'ReturnAddress', 2, 1, 'Return address', 'select ifnull(fn_GetUserPreferenceValue(1105, 0), '''')', 2),
  (20, 0, 'ReturnAddress', 2, 1, NULL, 'select ifnull(fn_GetUserPreferenceValue(1105, 0), '''')', 2),
  (41, 0, 'ReturnAddress', 2, 1, NULL, 'select ifnull(fn_GetUserPreferenceValue(1105, 0), '''')', 2),
  (42, 0, 'ReturnAddress', 2, 1, NULL, 'select ifnull(fn_GetUserPreferenceValue(1105, 0), '''')', 2),
  (95, 0, 'ReturnAddress', 2, 1, NULL, 'select ifnull(fn_GetUserPreferenceValue(1105, 0), '''')', 2),
  (18, 0, 'ReturnAddress', 2, 1, NULL, 'select ifnull(fn_GetUserPreferenceValue(1105, 0), '''')', 7);
