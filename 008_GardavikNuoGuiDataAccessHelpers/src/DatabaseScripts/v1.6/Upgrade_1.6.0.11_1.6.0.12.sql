-- No schema change from 1.6.0.11 to 1.6.0.12.
SELECT COUNT(*) FROM Version;
