DROP PROCEDURE IF EXISTS `sp_MEM_PreviewEmail`;
CREATE PROCEDURE `sp_MEM_PreviewEmail`(IN `pvMember_ID` VARCHAR(4000), IN `pvHigh_Priority` VARCHAR(4000))
BEGIN
  -- The mail sent to the member (sys_email_log rows of workspace 1 and their sys_sent_mail),
  -- newest first; only the high-priority messages when pvHigh_Priority is set.
  SELECT s.`sent_date`, s.`subject`
    FROM `sys_email_log` l
    JOIN `sys_sent_mail` s ON s.`id` = l.`sent_email_id`
   WHERE l.`record_id` = `pvMember_ID` AND l.`workspace_type_id` = 1
     AND (IFNULL(`pvHigh_Priority`, '') IN ('', '0', 'False', 'N')
          OR s.`priority_id` IN (SELECT `id` FROM `lst_email_priorities` WHERE `description` LIKE 'High%'))
   GROUP BY s.`id`, s.`sent_date`, s.`subject`
   ORDER BY s.`sent_date` DESC, s.`id` DESC;
END;
