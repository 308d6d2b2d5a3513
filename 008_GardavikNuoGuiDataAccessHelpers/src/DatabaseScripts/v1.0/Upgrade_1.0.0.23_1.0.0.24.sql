-- No schema change from 1.0.0.23 to 1.0.0.24.
SELECT COUNT(*) FROM Version;
