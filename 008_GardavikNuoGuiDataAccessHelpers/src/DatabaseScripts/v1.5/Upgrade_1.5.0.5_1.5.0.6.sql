-- No schema change from 1.5.0.5 to 1.5.0.6.
SELECT COUNT(*) FROM Version;
