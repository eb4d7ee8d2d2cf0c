DROP PROCEDURE IF EXISTS `sp_ACT_PreviewAttendees`;
CREATE PROCEDURE `sp_ACT_PreviewAttendees`(IN `pvActivity_ID` VARCHAR(4000))
BEGIN
  SELECT `attendee_name`, `attend_start_date`, `amount`
    FROM `act_attendees`;
END;
