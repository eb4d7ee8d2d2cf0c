DROP PROCEDURE IF EXISTS `sp_SYS_GetEmailAddressTargets`;
CREATE PROCEDURE `sp_SYS_GetEmailAddressTargets`(IN `pvEmail_Address` VARCHAR(4000), IN `pvAddress_Scope` VARCHAR(4000))
BEGIN
  SELECT `id`, `workspace_type_id`, `email`, `removed_address`, `new_email`, `move_to_comments_ind`, `comment_text`
    FROM `sys_email_address_target`;
END;
