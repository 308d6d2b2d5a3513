-- No schema change from 1.0.0.4 to 1.0.0.5.
SELECT COUNT(*) FROM Version;
