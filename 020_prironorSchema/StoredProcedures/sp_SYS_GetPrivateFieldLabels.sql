DROP PROCEDURE IF EXISTS `sp_SYS_GetPrivateFieldLabels`;
CREATE PROCEDURE `sp_SYS_GetPrivateFieldLabels`()
BEGIN
  SELECT `private_label_01`, `private_label_02`, `private_label_03`, `private_label_04`, `private_label_05`, `private_label_06`, `private_label_07`, `private_label_08`
    FROM `sys_private_field_labels`;
END;
