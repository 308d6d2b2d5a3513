-- No schema change from 1.5.0.4 to 1.5.0.5.
SELECT COUNT(*) FROM Version;
