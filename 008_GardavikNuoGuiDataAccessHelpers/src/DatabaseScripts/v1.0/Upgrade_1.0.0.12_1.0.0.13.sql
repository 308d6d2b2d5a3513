-- No schema change from 1.0.0.12 to 1.0.0.13.
SELECT COUNT(*) FROM Version;
