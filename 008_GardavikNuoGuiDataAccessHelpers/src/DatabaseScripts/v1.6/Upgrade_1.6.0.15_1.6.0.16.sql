-- No schema change from 1.6.0.15 to 1.6.0.16.
SELECT COUNT(*) FROM Version;
