-- No schema change from 1.5.0.23 to 1.5.0.24.
SELECT COUNT(*) FROM Version;
