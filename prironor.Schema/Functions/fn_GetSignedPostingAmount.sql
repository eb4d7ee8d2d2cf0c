DROP FUNCTION IF EXISTS `fn_GetSignedPostingAmount`;
CREATE FUNCTION `fn_GetSignedPostingAmount`(pAmount DECIMAL(14,4), pPostingTypeId INT, pUserSecId INT) RETURNS DECIMAL(14,4) READS SQL DATA
BEGIN
  -- An amount signed for its posting type as DuesHelpers.SetSign does: negative for the side the
  -- sign convention names (preference 1003: "-D" debits, the default, or "-C" credits).
  DECLARE vConvention VARCHAR(255) DEFAULT IFNULL(NULLIF(fn_GetUserPreferenceValue(1003, pUserSecId), ''), '-D');
  DECLARE vSide VARCHAR(255) DEFAULT (SELECT `debit_credit_ind` FROM `posting_type` WHERE `id` = pPostingTypeId);
  RETURN IF((vConvention = '-D' AND vSide = 'D') OR (vConvention = '-C' AND vSide = 'C'), -ABS(pAmount), ABS(pAmount));
END;
