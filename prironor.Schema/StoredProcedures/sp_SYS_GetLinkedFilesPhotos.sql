DROP PROCEDURE IF EXISTS `sp_SYS_GetLinkedFilesPhotos`;
CREATE PROCEDURE `sp_SYS_GetLinkedFilesPhotos`()
BEGIN
  -- The photos and files kept as files on disk, with their owner and path: member and person
  -- photos (members.photo, persons.photo; BlobDataType 1 and 7) and the associated files that
  -- hold only a path, typed by workspace (members 2, groups 3, activities 4, general 13, agenda 14).
  DROP TEMPORARY TABLE IF EXISTS `tmp_linked_files`;
  CREATE TEMPORARY TABLE `tmp_linked_files` (
    `source_table` VARCHAR(64), `source_table_pk` INT, `owner_table` VARCHAR(64), `owner_id` INT, `owner_display_id` VARCHAR(255),
    `owner_name` VARCHAR(255), `btype_id` TINYINT, `file_type` VARCHAR(255), `file_desc` VARCHAR(255), `file_path` VARCHAR(255));
  INSERT INTO `tmp_linked_files`
  SELECT 'members', m.`id`, 'members', m.`id`, m.`display_id`, fn_GetMemberName(m.`id`, fn_GetDefaultNameFormat()), 1,
         SUBSTRING_INDEX(m.`photo`, '.', -1), 'Photo', m.`photo`
    FROM `members` m WHERE IFNULL(m.`photo`, '') <> '';
  INSERT INTO `tmp_linked_files`
  SELECT 'persons', s.`id`, 'persons', s.`id`, s.`display_id`, TRIM(CONCAT(IFNULL(s.`fname`, ''), ' ', IFNULL(s.`lname`, ''))), 7,
         SUBSTRING_INDEX(s.`photo`, '.', -1), 'Photo', s.`photo`
    FROM `persons` s WHERE IFNULL(s.`photo`, '') <> '';
  INSERT INTO `tmp_linked_files`
  SELECT 'sys_associated_file', f.`id`, CASE f.`workspace_type_id` WHEN 1 THEN 'members' WHEN 2 THEN 'clubs' WHEN 3 THEN 'e_activity' ELSE 'sys_associated_file' END,
         f.`record_id`, IF(f.`workspace_type_id` = 1, m.`display_id`, CAST(f.`record_id` AS CHAR)),
         CASE f.`workspace_type_id` WHEN 1 THEN fn_GetMemberName(f.`record_id`, fn_GetDefaultNameFormat()) WHEN 2 THEN c.`clubname` WHEN 3 THEN a.`act_name` END,
         CASE f.`workspace_type_id` WHEN 1 THEN 2 WHEN 2 THEN 3 WHEN 3 THEN 4 WHEN 162 THEN 14 ELSE 13 END,
         f.`file_type`, f.`file_desc`, f.`file_path`
    FROM `sys_associated_file` f
    LEFT JOIN `members` m ON m.`id` = f.`record_id` AND f.`workspace_type_id` = 1
    LEFT JOIN `clubs` c ON c.`id` = f.`record_id` AND f.`workspace_type_id` = 2
    LEFT JOIN `e_activity` a ON a.`id` = f.`record_id` AND f.`workspace_type_id` = 3
   WHERE f.`file_data` IS NULL AND IFNULL(f.`file_path`, '') <> '';
  SELECT `source_table`, `source_table_pk`, `owner_table`, `owner_id`, `owner_display_id`, `owner_name`, `btype_id`, `file_type`, `file_desc`, `file_path`
    FROM `tmp_linked_files` ORDER BY `owner_table`, `owner_id`, `source_table_pk`;
  DROP TEMPORARY TABLE `tmp_linked_files`;
END;
