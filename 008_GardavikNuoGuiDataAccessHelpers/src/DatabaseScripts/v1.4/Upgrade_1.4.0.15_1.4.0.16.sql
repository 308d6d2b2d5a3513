-- No schema change from 1.4.0.15 to 1.4.0.16.
SELECT COUNT(*) FROM Version;
