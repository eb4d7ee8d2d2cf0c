DROP PROCEDURE IF EXISTS `sp_MEM_DeleteDeleteStatusMembers`;
CREATE PROCEDURE `sp_MEM_DeleteDeleteStatusMembers`()
BEGIN
  -- Deletes the members of the "(Delete)" status with the rows that belong to them.
  DECLARE vStatus INT DEFAULT fn_GetDeleteStatus();
  DROP TEMPORARY TABLE IF EXISTS tmp_deleted_members;
  CREATE TEMPORARY TABLE tmp_deleted_members (id INT PRIMARY KEY) SELECT id FROM members WHERE status_id = vStatus;
  DELETE FROM act_guest WHERE guest_of_attendance_id IN (SELECT a.id FROM act_attendance a JOIN tmp_deleted_members d ON d.id = a.attend_member_id);
  DELETE a FROM act_attendance a JOIN tmp_deleted_members d ON d.id = a.attend_member_id;
  DELETE p FROM persons p JOIN tmp_deleted_members d ON d.id = p.member_id;
  DELETE a FROM sys_address a JOIN tmp_deleted_members d ON d.id = a.record_id WHERE a.workspace_type_id = 1;
  DELETE c FROM sys_custom_field_data c JOIN tmp_deleted_members d ON d.id = c.record_id WHERE c.workspace_type_id = 1;
  DELETE p FROM postings p JOIN tmp_deleted_members d ON d.id = p.member_id;
  DELETE r FROM mem_club_rel r JOIN tmp_deleted_members d ON d.id = r.member_id;
  DELETE r FROM mem_member_rel r JOIN tmp_deleted_members d ON d.id = r.member_id OR d.id = r.member_id_rel;
  DELETE u FROM mem_item_usage u JOIN tmp_deleted_members d ON d.id = u.assigned_member_id;
  DELETE h FROM mem_status_history h JOIN tmp_deleted_members d ON d.id = h.member_id;
  DELETE f FROM mem_private_field_data f JOIN tmp_deleted_members d ON d.id = f.id;
  DELETE f FROM mem_photo f JOIN tmp_deleted_members d ON d.id = f.record_id WHERE f.btype_id = 1;
  DELETE t FROM todo t JOIN tmp_deleted_members d ON d.id = t.record_id WHERE t.record_type = 1;
  DELETE m FROM members m JOIN tmp_deleted_members d ON d.id = m.id;
  DROP TEMPORARY TABLE tmp_deleted_members;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage;
END;
