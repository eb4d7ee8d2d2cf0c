DROP PROCEDURE IF EXISTS `sp_ACT_GetActivity`;
CREATE PROCEDURE `sp_ACT_GetActivity`(IN `pvActivity_Id` INT)
BEGIN
  SELECT `id`, `act_name`, `act_description`, `act_type_id`, `act_capacity`, `enforce_dates_ind`, `act_overbook_ind`, `attendance_exempt_ind`, `updated_date`
    FROM `e_activity`
   WHERE (`pvActivity_Id` IS NULL OR `id` = `pvActivity_Id`);
END;
