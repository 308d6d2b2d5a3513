-- No schema change from 1.0.0.24 to 1.0.0.25.
SELECT COUNT(*) FROM Version;
