DROP FUNCTION IF EXISTS `fn_GetReportReturnAddress`;
CREATE FUNCTION `fn_GetReportReturnAddress`() RETURNS TEXT READS SQL DATA
BEGIN
  -- The return address reports print: the organization's name (Preference 301) over the return
  -- address last entered in a report's settings.
  RETURN CONCAT_WS(CHAR(10), NULLIF(fn_GetUserPreferenceValue(301, 0), ''),
                   (SELECT `current_value` FROM `rpt_report_setting`
                     WHERE `report_object_name` = 'ReturnAddress' AND `current_value` <> ''
                     ORDER BY `user_sec_id` = 0, `updated_date` DESC LIMIT 1));
END;
