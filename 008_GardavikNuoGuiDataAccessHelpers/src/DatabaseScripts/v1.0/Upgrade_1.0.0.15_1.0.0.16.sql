-- No schema change from 1.0.0.15 to 1.0.0.16.
SELECT COUNT(*) FROM Version;
