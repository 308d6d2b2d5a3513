-- No schema change from 1.5.0.15 to 1.5.0.16.
SELECT COUNT(*) FROM Version;
