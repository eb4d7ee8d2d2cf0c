DROP PROCEDURE IF EXISTS `sp_MEM_GetStatusHistory`;
CREATE PROCEDURE `sp_MEM_GetStatusHistory`(IN `pvMember_Id` INT)
BEGIN
  -- The member's status history; the status and user names are read from their tables.
  SELECT h.`id`, h.`member_id`, h.`status_id`, IFNULL(s.`statusname`, h.`status_name`) AS `status_name`, h.`from_date`, h.`to_date`, h.`updated_by_id`,
         IFNULL(u.`username`, h.`updated_by_name`) AS `updated_by_name`, h.`updated_date`
    FROM `mem_status_history` h
    LEFT JOIN `lst_status` s ON s.`id` = h.`status_id`
    LEFT JOIN `user_sec` u ON u.`id` = h.`updated_by_id`
   WHERE (`pvMember_Id` IS NULL OR h.`member_id` = `pvMember_Id`)
   ORDER BY h.`from_date`, h.`id`;
END;
