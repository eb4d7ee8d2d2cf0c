DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendeesPaid`;
CREATE PROCEDURE `sp_ACT_PreviewAttendeesPaid`(IN `pvActivity_ID` VARCHAR(4000))
BEGIN
  SELECT `attendee_name`, `attend_start_date`, `amount`
    FROM `act_attendees_paid`;
END;
